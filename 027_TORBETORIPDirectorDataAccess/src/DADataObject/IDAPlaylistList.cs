using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Represents a type that abstracts PlaylistList from the database.
    /// </summary>
    internal interface IDAPlaylistList : IDADataObjectBase<IDAPlaylistList>
    {
    }
}
