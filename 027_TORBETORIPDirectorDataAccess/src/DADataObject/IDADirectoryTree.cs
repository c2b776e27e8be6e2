using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Tree of directories.
    /// </summary>
    internal interface IDADirectoryTree : IDANestedSetTree<IDADirectory>
    {
    }
}
