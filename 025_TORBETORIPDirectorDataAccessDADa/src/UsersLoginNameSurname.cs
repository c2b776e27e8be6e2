/*
 * Holds a user's login, name and surname as strings that can be set, each null until assigned.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class UsersLoginNameSurname : IDAUsersLoginNameSurname
    {
        public string Login
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string Surname
        {
            get;
            set;
        }
    }
}
