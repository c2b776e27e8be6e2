using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Archive information of a playlist.
    /// </summary>
    internal interface IDAPlaylistArchiveInfo
    {
    }
}
