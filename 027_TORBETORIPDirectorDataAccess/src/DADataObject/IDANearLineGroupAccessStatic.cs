using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Elementary services on NearLineGroupAccess.
    /// </summary>
    internal interface IDANearLineGroupAccessStatic
    {
    }
}
