/*
 * Groups IDARemoveElem spans as an array of DataObject wrappers.
 */
#region USING

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARemoveElems : IDADataObjectBase<IDARemoveElems>
    {
        DataObject<IDARemoveElem>[] RemoveElemList { get; }
    }
}
