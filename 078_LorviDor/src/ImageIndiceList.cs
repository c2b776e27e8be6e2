/*
 * Stores pairs of an image-type value and a non-negative image index, and answers which indices
 * belong to a type. Add drops negative indices. Get matches entries whose type shares any bit with
 * the query, so one call can collect indices for several types at once, while Contains and Remove
 * need an exact type and index match. Every method logs exceptions under log type 75 and swallows
 * them instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LorviDor
{
    /// <summary>
    /// One stored type and index pair; the constructor only assigns the two fields.
    /// </summary>
    class ImageIndiceListElement
    {
        private int m_LogType = 75;
        private int m_Indice;
        private ImageIndiceType m_Type;

        public ImageIndiceType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
        public int Indice
        {
            get { return m_Indice; }
            set { m_Indice = value; }
        }
        public ImageIndiceListElement(ImageIndiceType _Type, int _Indice)
        {
            try
            {
                m_Type = _Type;
                m_Indice = _Indice;
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }
    }

    public class ImageIndiceList
    {
        private int m_LogType = 75;

        List<ImageIndiceListElement> m_List;

        public int Count
        {
            get { return m_List.Count; }
        }
        public ImageIndiceList()
        {
            m_List = new List<ImageIndiceListElement>();
        }
        public void Add(ImageIndiceType _Type, int _Indice)
        {
            try
            {
                // A negative index such as -1 is ignored without error, so no entry is added.
                if (_Indice >= 0)
                {
                    m_List.Add(new ImageIndiceListElement(_Type, _Indice));
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Builds a new list of matching indices in insertion order, keeping duplicates; it is
        /// empty when nothing matches and null only after a logged exception.
        /// </summary>
        public List<int> Get(ImageIndiceType _Type)
        {
            int count = m_List.Count;
            List<int> Rt = null;
            try
            {
                Rt = new List<int>();
                for (int i = 0; i < count; i++)
                {
                    // Bitwise test, not equality: an entry stored with a type combining two flags
                    // is returned by a query for either flag.
                    if ((m_List[i].Type & _Type) > 0)
                    {
                        Rt.Add(m_List[i].Indice);
                    }
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
                Rt = null;
            }
            return Rt;
        }
 
        public void Clear()
        {
            try
            {
                m_List.Clear();
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }
        /// <summary>
        /// Unlike Get, the type must be equal, so a query with a single flag does not find an entry
        /// stored with a combined type.
        /// </summary>
        public bool Contains(ImageIndiceType _Type, int _Indice)
        {
            bool isFound=false;
            try
            {

                // The !isFound condition ends the scan at the first match.
                for (int i = 0; i < m_List.Count && (!isFound) ; i++)
                {
                    if (m_List[i].Indice == _Indice && m_List[i].Type == _Type)
                    {
                        isFound= true;
                    }
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
            return isFound;
        }

        public bool Remove(ImageIndiceType _Type, int _Indice)
        {
            bool isRemoved=false;
            try
            {

                for (int i = 0; i < m_List.Count && (!isRemoved) ; i++)
                {
                    // Removes only the first match. isRemoved ends the loop, so the index is never
                    // used after removal.
                    if (m_List[i].Indice == _Indice && m_List[i].Type == _Type)
                    {
                        m_List.RemoveAt(i);
                        isRemoved= true;
                    }
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
            return isRemoved;
        }
        
    }
}
