using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Display form of a playlist concerned by a restore.
    /// </summary>
    internal interface IDADisplayPaylistConcernedByRestore
    {
    }
}
