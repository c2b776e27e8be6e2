using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// An element that can be ganged with the elements of other channels (player items, asset items, playlist items).
    /// </summary>
    internal interface IDAGangable
    {
    }

    /// <summary>
    /// A data object that can be ganged, typed by its own interface.
    /// </summary>
    internal interface IDAGangable<T> : IDAGangable, IDADataObjectBase<T> where T : IDADataObjectBase<T>
    {
    }
}
