/*
 * Groups IDARemoveElemLsm spans as an array of DataObject wrappers.
 */
#region USING

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARemoveElemsLsm : IDADataObjectBase<IDARemoveElemsLsm>
    {
        DataObject<IDARemoveElemLsm>[] RemoveElemsLsmList { get; }
    }
}
