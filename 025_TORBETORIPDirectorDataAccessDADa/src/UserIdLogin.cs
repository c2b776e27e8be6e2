/*
 * Pairs a numeric user ID with a login string. The ID starts at 0 and the login starts null until
 * set.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class UserIdLogin : IDAUserIdLogin
    {
        private int m_Id;
        private string m_Login;


        public int Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }

        public string Login
        {
            get
            {
                return m_Login;
            }
            set
            {
                m_Login = value;
            }
        }
    }
}
