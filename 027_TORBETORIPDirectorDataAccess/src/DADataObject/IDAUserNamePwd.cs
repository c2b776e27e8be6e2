/*
 * Declares a mutable pair of a user name string and a password string.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAUserNamePwd
    {
        #region -   Properties  -

        string Password { get; set; }
        string Name { get; set; }

        #endregion
    }
}
