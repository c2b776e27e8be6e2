/*
 * Holds one tab of a keyword grid: its grid ID, its own ID, name and number, and the list of grid
 * items placed on it. The constructor calls Reset, so the item list exists from construction on.
 * Later resets empty that same list rather than replacing it.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace KeywordOperations
{
    public class CKeywordGridTab
    {
        public CKeywordGridTab()
        {
            try
            {
                Reset();
            }
            catch { }
        }

        #region Members
        int m_KWGridID;
        int m_ID;
        string m_Name;
        byte m_Number;
        List<CKeywordGridItem> m_KeywordGridItem;
        #endregion

        #region Accessor
        public int KWGridID
        {
            get { return m_KWGridID; }
            set { m_KWGridID = value; }
        }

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

        public byte Number
        {
            get { return m_Number; }
            set { m_Number = value; }
        }

        public List<CKeywordGridItem> KeywordGridItem
        {
            get { return m_KeywordGridItem; }
            set { m_KeywordGridItem = value; }
        }

        #endregion

        #region Methods
        public void Reset()
        {
            try
            {
                ID = 0;
                Name = "";
                Number = 0;
                m_KWGridID = 0;
                // A new list is created only when none exists, as on construction or after the
                // property was set to null. Otherwise the existing list is cleared in place, so
                // any outside reference to KeywordGridItem sees it emptied too.
                if (m_KeywordGridItem == null)
                {
                    m_KeywordGridItem = new List<CKeywordGridItem>();
                }
                else
                {
                    m_KeywordGridItem.Clear();
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the tab name alone, which is an empty string after Reset.
        /// </summary>
        public override string ToString()
        {
            try
            {
                return this.Name;
            }
            catch { }
            return "";
        }
        #endregion
    }
}
