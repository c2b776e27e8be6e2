using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Tree of the elements of an IPD based playlist.
    /// </summary>
    internal interface IDAIpdBasedPlaylistElemTree : IDANestedSetTree<IDAIpdBasedPlaylistElem>
    {
    }
}
