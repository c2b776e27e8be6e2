/*
 * Pairs a profile ID with a display name, and ToString returns the name, which is what
 * frmChooseProfile's combo box shows for each entry.
 */
namespace PlaylistControler
{
    public class ProfileItem
    {
        string m_ProfileName;
        int m_ProfileID;

        public string Name
        {
            get
            {
                return m_ProfileName;
            }
            set
            {
                m_ProfileName = value;
            }
        }

        public int ID
        {
            get
            {
                return m_ProfileID;
            }
            set
            {
                m_ProfileID = value;
            }
        }

        /// <summary>
        /// Yields ID -1 with an empty name; -1 is also the ID frmChooseProfile gives its NONE
        /// entry, and that ID is never deleted.
        /// </summary>
        public ProfileItem() : this(-1, "")
        {
        }

        public ProfileItem(int _ID, string _Name)
        {
            m_ProfileID = _ID;
            m_ProfileName = _Name;
        }

        public override string ToString()
        {
            return m_ProfileName;
        }
    }
}
