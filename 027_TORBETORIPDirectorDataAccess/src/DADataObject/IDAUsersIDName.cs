/*
 * Declares a mutable pair of an integer ID and a name. IDAVtrBatchItemGroupStatic returns lists of
 * this type.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAUsersIDName
    {
        #region -   Properties  -
        int ID { get; set; }
        string Name { get; set; }
        #endregion
    }
}
