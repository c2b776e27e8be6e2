using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Represents a type that abstracts Playlists from the database.
    /// </summary>
    internal interface IDAPlaylists : IDADataObjectBase<IDAPlaylists>
    {
    }
}
