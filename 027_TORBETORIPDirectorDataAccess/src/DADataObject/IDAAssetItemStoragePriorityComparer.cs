using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Orders asset items by storage priority.
    /// </summary>
    internal interface IDAAssetItemStoragePriorityComparer : IComparer<IDAAssetItem>
    {
    }
}
