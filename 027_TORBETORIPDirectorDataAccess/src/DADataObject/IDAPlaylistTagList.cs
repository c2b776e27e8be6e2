using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Represents a type that abstracts PlaylistTagList from the database.
    /// </summary>
    internal interface IDAPlaylistTagList : IDADataObjectBase<IDAPlaylistTagList>
    {
    }
}
