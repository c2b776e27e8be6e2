/*
 * Represents a quick filter header row, exposing its ID, Guid, name, description and display flag
 * as read-only wrappers.
 */
#region USING

using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAQuickFilter : IDADataObjectBase<IDAQuickFilter>
    {
        DataPrimitif<string>	Description { get; }
        DataPrimitif<bool>		Display { get; }
        DataPrimitif<Guid>		Guid { get; }
        DataPrimitif<int>	    ID { get; }
        DataPrimitif<string>	Name { get; }
    }
}
