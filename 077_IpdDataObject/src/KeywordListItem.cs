/*
 * Adds three Boolean flags to Keyword, each exposed through a DataPrimitif getter. A new item
 * starts with IsInTheSearch set to true while the other two keep their default.
 */
using System;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class KeywordListItem : Keyword
    {
        [FieldDBName()]
        public DataPrimitif<Boolean> IsSelected
        {
            get
            {
                return m_IsSelected;
            }
        }
        [FieldDBName()]
        public DataPrimitif<Boolean> IsCursor
        {
            get
            {
                return m_IsCursor;
            }
        }
        [FieldDBName()]
        public DataPrimitif<Boolean> IsInTheSearch
        {
            get
            {
                return m_IsInTheSearch;
            }
        }

        protected DataPrimitif<Boolean> m_IsSelected = new DataPrimitif<Boolean>();
        protected DataPrimitif<Boolean> m_IsCursor = new DataPrimitif<Boolean>();
        protected DataPrimitif<Boolean> m_IsInTheSearch = new DataPrimitif<Boolean>();

        /// <summary>
        /// Runs after the parameterless Keyword constructor, so the Keyword table setup applies
        /// here too.
        /// </summary>
        public KeywordListItem()
        {
            // New items count as in the search until a caller clears this flag.
            m_IsInTheSearch.Value = true;
        }

    }
}
