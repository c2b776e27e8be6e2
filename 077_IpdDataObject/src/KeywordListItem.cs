using System;

namespace IpdDataObject
{
    /// <summary>
    /// A Keyword carrying list display state. The three flags have no database column name.
    /// </summary>
    [Serializable]
    public class KeywordListItem : Keyword
    {
        [FieldDBName()]
        public DataObject<Boolean> IsSelected
        {
            get
            {
                return m_IsSelected;
            }
        }
        [FieldDBName()]
        public DataObject<Boolean> IsCursor
        {
            get
            {
                return m_IsCursor;
            }
        }
        [FieldDBName()]
        public DataObject<Boolean> IsInTheSearch
        {
            get
            {
                return m_IsInTheSearch;
            }
        }

        protected DataObject<Boolean> m_IsSelected = new DataObject<Boolean>();
        protected DataObject<Boolean> m_IsCursor = new DataObject<Boolean>();
        protected DataObject<Boolean> m_IsInTheSearch = new DataObject<Boolean>();

        /// <summary>
        /// A new item counts as part of the search until it is cleared, while selection and cursor
        /// are left unset.
        /// </summary>
        public KeywordListItem()
        {
            m_IsInTheSearch.Value = true;
        }

    }
}
