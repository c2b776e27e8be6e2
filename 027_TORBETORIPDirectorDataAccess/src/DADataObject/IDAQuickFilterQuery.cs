/*
 * Holds one query text of a quick filter, tied to it by QuickFilterID and to a short plugin code.
 */
#region USING

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAQuickFilterQuery : IDADataObjectBase<IDAQuickFilterQuery>
    {
        DataPrimitif<short> Plugin { get; }
        DataPrimitif<int> QuickFilterID { get; }
        DataPrimitif<string> Request { get; }
    }
}
