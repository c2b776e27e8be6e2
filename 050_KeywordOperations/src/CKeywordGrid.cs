/*
 * Describes a keyword grid: its header data (ID, name, description, lock owner, date and
 * third-party ID), its layout as column, row and tab counts, and an array of CKeywordGridTab
 * pages. NbKeywordsByTab derives the number of cells per tab from the layout. TabCount is stored
 * separately and is not tied to the length of Tabs. The constructor runs Reset, which leaves a
 * grid with a zero layout and an empty tab array.
 */
using System;
using System.Xml.Serialization;

namespace KeywordOperations
{
    public class CKeywordGrid
    {
        /// <summary>
        /// Caps in characters for Name and Description; the property setters do not apply them.
        /// </summary>
        public const int KW_GRID_NAME_MAX_LENGTH = 24;	//Char max length
        public const int KW_GRID_DESCR_MAX_LENGTH = 128;	//Char max length

        #region Members
        int m_ID;
        string m_Name;
        string m_Description;
        int m_LockedByUserID;
        DateTime m_Date;

        byte m_ColCount;
        byte m_RowCount;
        byte m_TabCount;

        string m_ThirdPartyID;

        CKeywordGridTab[] m_Tabs;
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

        /// <summary>
        /// Computed on each read from the two byte counts, which are multiplied as ints, so the
        /// result cannot overflow; the largest case, 255 by 255, gives 65025. For example, 4
        /// columns and 6 rows give 24 keywords per tab, and a reset grid gives 0.
        /// </summary>
        public int NbKeywordsByTab
        {
            get
            {
                return m_ColCount * m_RowCount;
            }
        }

        public byte ColCount
        {
            get { return m_ColCount; }
            set { m_ColCount = value; }
        }

        public byte RowCount
        {
            get { return m_RowCount; }
            set { m_RowCount = value; }
        }

        /// <summary>
        /// Stored on its own; setting it neither resizes nor checks the Tabs array.
        /// </summary>
        public byte TabCount
        {
            get { return m_TabCount; }
            set { m_TabCount = value; }
        }

        public string ThirdPartyID
        {
            get { return m_ThirdPartyID; }
            set { m_ThirdPartyID = value; }
        }

        public CKeywordGridTab[] Tabs
        {
            get { return m_Tabs; }
            set { m_Tabs = value; }
        }
        #endregion

        public CKeywordGrid()
        {
            try
            {
                Reset();
            }
            catch { }
        }

        #region Methods
        /// <summary>
        /// Unlike CDictionary, ID and LockedByUserID reset to 0 rather than -1. Tabs becomes an
        /// empty array rather than null, so it can be iterated right after a reset without a null
        /// check.
        /// </summary>
        public void Reset()
        {
            try
            {
                ID = 0;
                Name = "";
                Description = "";
                LockedByUserID = 0;
                Date = new DateTime(1970, 1, 1);
                ColCount = 0;
                RowCount = 0;
                TabCount = 0;
                ThirdPartyID = "";
                Tabs = new CKeywordGridTab[0];
            }
            catch { }
        }

        /// <summary>
        /// Uses the same name-hyphen-description form as CDictionary. For example, Name "Main" and
        /// Description "Default" give "Main-Default".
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
