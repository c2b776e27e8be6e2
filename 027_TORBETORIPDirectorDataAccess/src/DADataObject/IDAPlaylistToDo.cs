using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Represents a type that abstracts PlaylistToDo from the database.
    /// </summary>
    internal interface IDAPlaylistToDo : IDADataObjectBase<IDAPlaylistToDo>
    {
    }
}
