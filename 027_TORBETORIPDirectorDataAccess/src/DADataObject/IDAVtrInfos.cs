/*
 * Groups IDAVtrInfo records as an array of DataObject wrappers, with a separate byte-wrapped
 * VtrNum.
 */
#region uses

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDAVtrInfos : IDADataObjectBase<IDAVtrInfos>
    {
        DataObject<IDAVtrInfo>[] ListVtrInfo { get; }
        DataPrimitif<byte> VtrNum { get; }
    }

}
