/*
 * Simple holder that pairs an int ID with a name through plain get/set fields with no checks; ID
 * starts at 0 and Name starts as null.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class UsersIDName : IDAUsersIDName
    {
        #region internal member

        private int m_ID;
        private string m_Name;

        #endregion internal member

        #region public member get/set

        #region IDAUsersIDName Members
        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
        #endregion
        #endregion public member get/set
    }
}
