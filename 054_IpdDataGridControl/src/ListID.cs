/*
 * Holds one list of grid values tagged with a tree level and an element type. Level and type are
 * fixed at construction; only the contents of the list change.
 */
using LanlaVo;
using System;
using System.Collections;
using static RenlaNix.CIPRemoteConstants;

namespace IpdDataGridControl
{
    public class ListID : IListType, IDisposable
    {
        private int m_level = -1;
        private GridElementType m_elementType;
        private ArrayList m_value;

        public ListID(int _level, GridElementType _type)
        {
            m_level = _level;
            m_elementType = _type;
            m_value = new ArrayList();
        }
        public int Level
        {
            get
            {
                return (m_level);
            }
        }

        public GridElementType Type
        {
            get
            {
                return (m_elementType);
            }
        }

        public ArrayList Value
        {
            get
            {
                return m_value;
            }
        }

        public void Dispose()
        {
            // After Dispose the Value property returns null, so the object must not be used again.
            m_value.Clear();
            m_value = null;
        }
    }
}
