/*
 * Read-only named group with a byte ID and the list of ILogicPlayerItem players in it.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicRollGroup
    {
        byte ID { get; }
        string Name { get;}
        IList<ILogicPlayerItem> Players { get;}
    }
}
