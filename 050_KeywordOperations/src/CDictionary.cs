/*
 * Holds one dictionary's header data (ID, name, description, lock owner and date) and its
 * top-level array of CDictionaryItem nodes, each of which can carry its own child Items. The
 * constructor runs Reset, so a new instance starts with ID -1 and no items.
 */
using System;
using System.Xml.Serialization;

namespace KeywordOperations
{
    public class CDictionary
    {
        /// <summary>
        /// Caps in characters for Name and Description; the property setters do not apply them.
        /// </summary>
        public const int DICTIONARY_NAME_MAX_LENGTH = 24;	//Char max length
        public const int DICTIONARY_DESCR_MAX_LENGTH = 128;	//Char max length
        #region Members
        int m_ID;
        string m_Name;
        string m_Description;
        int m_LockedByUserID;
        DateTime m_Date;
        /// <summary>
        /// A public field rather than a property. It is null, not an empty array, after Reset, so
        /// readers must check for null before iterating.
        /// </summary>
        public CDictionaryItem[] Items;
        #endregion

        #region Accessors
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        public int LockedByUserID
        {
            get { return m_LockedByUserID; }
            set { m_LockedByUserID = value; }
        }

        public DateTime Date
        {
            get { return m_Date; }
            set { m_Date = value; }
        }
        #endregion

        public CDictionary()
        {
            try
            {
                Reset();
            }
            catch { }
        }

        #region Methods
        /// <summary>
        /// Puts every field back to its empty value: -1 for ID and LockedByUserID, empty strings,
        /// the date 1970-01-01 and a null Items array.
        /// </summary>
        public void Reset()
        {
            try
            {
                ID = -1;
                Name = "";
                Description = "";
                LockedByUserID = -1;
                Date = new DateTime(1970, 1, 1);
                Items = null;
            }
            catch { }
        }

        /// <summary>
        /// Joins name and description with a hyphen. For example, Name "Sports" and Description
        /// "Teams" give "Sports-Teams", and a freshly reset instance gives "-".
        /// </summary>
        public override string ToString()
        {
            try
            {
                return this.Name + "-" + this.Description;
            }
            catch { }
            return "";
        }
        #endregion
    }
}
