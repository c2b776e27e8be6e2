/*
 * A read-only roll group with a byte ID, a name and its list of IDAPlayerItem players.
 */
#region USING
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARollGroup
    {
        byte ID { get; }
        string Name { get; }
        List<IDAPlayerItem> Players { get; }
    }
}
