using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Playlist element with its close start mode.
    /// </summary>
    internal interface IDAPlaylistElemWithCloseStartMode
    {
        string ElemName { get; set; }
        TimeCode StartModeTime { get; set; }
    }
}
