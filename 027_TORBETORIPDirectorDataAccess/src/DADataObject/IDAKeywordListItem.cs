/*
 * Extends a keyword with three read-only bool flags: IsSelected, IsCursor and IsInTheSearch.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAKeywordListItem : IDAKeyword
    {
        DataPrimitif<bool> IsSelected { get; }
        DataPrimitif<bool> IsCursor { get; }
        DataPrimitif<bool> IsInTheSearch { get; }
    }
}
