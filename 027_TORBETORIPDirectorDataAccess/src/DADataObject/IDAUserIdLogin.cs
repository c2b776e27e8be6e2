/*
 * Declares a mutable pair of an integer user Id and a login string.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAUserIdLogin
    {
        #region -   Properties  -

        int Id { get; set; }
        string Login { get; set; }

        #endregion

    }
}
