/*
 * Holds the grid elements for one level and element type of a filter in a list that is created
 * empty and handed out by reference through Value, so callers add to and read it directly. Dispose
 * clears that list and drops it, after which Value returns null.
 */
#region Using Directives
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;

using DADO = TORBETOR.IPDirector.DataAccess.DADataObject;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    class ListID : IDAListID
    {
        #region variables
        /// <summary>
        /// Starts at -1, but the constructor always overwrites it with the given level.
        /// </summary>
        private int m_level = -1;
        #endregion

        #region constructor
        public ListID(int _level, DAElementType _type)
        {
            m_level = _level;
            m_elementType = _type;

            m_value = new List<IDAManagedDataIndexGridElement>();
        }
        #endregion

        #region IDisposable Membres
        public void Dispose()
        {
            // Clearing first empties the list for any caller that still holds a reference from
            // Value, before the field is set to null.
            m_value.Clear();
            m_value = null;
        }
        #endregion
        #region IDAListID Membres
        public int Level
        {
            get
            {
                return m_level;
            }
        }

        DAElementType m_elementType;
        public DAElementType Type
        {
            get
            {
                return m_elementType;
            }
        }

        List<IDAManagedDataIndexGridElement> m_value;
        public List<IDAManagedDataIndexGridElement> Value
        {
            get
            {
                return m_value;
            }
        }
        #endregion

    }
}
