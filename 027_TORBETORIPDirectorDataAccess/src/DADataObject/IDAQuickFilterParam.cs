/*
 * Describes one parameter of a quick filter, linked to it by QuickFilterID and carrying a name, a
 * display string and a short type code.
 */
#region USING

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAQuickFilterParam : IDADataObjectBase<IDAQuickFilterParam>
    {
        DataPrimitif<int> ID { get; }
        DataPrimitif<int> QuickFilterID { get; }
        DataPrimitif<string> Name { get; }
        DataPrimitif<string> Display { get; }
        DataPrimitif<short> Type { get; }
    }
}
