/*
 * Declares a mutable record of login, name and surname strings, the same three string fields that
 * IDAUsers also exposes.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAUsersLoginNameSurname
    {
        #region -   Properties  -

        string Login { get; set; }
        string Name { get; set; }
        string Surname { get; set; }

        #endregion
    }
}
