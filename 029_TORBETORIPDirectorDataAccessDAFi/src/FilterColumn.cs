/*
 * Pairs a WSColumnName string with a list of DAColumnName values and a filter column type, all set
 * once in the constructor and exposed through read-only properties.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    class FilterColumn : IDAFilterColumn
    {

        string m_WSColumnName = string.Empty;
        /// <summary>
        /// The constructor fills this with exactly one entry. The getter returns the list itself,
        /// so callers can add further entries.
        /// </summary>
        List<DAColumnName> m_IPDColumnName;
        DAFilterColumnTypeEnum m_Type;
        
        public string WSColumnName
        {
            get
            {
                return m_WSColumnName;
            }
        }
    
        public List<DAColumnName> IPDColumnName
        {
            get
            {
                return m_IPDColumnName;
            }
        }
    
        public DAFilterColumnTypeEnum Type
        {
            get { return m_Type; }
        }


        public FilterColumn(string _WSColumnName, DAColumnName _IPDColumnName, DAFilterColumnTypeEnum _Type)
        {
            m_Type = _Type;
            m_WSColumnName = _WSColumnName;
            m_IPDColumnName = new List<DAColumnName>();
            m_IPDColumnName.Add(_IPDColumnName);
        }
    }
}
