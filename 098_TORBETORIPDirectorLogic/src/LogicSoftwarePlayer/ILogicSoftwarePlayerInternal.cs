/*
 * Adds a Guid identity to the base player commands, plus three events typed on this interface.
 * Their payloads are the element-change arguments, a ulong for snapshots and a string for dumps.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicSoftwarePlayer
{
    internal interface ILogicSoftwarePlayerInternal : ILogicSoftwarePlayerBase
    {
        Guid Guid { get; }
        
        event IPEvent<ILogicSoftwarePlayerInternal, ILogicPlaylistElementChangedEventArg>.IPEventEventHandler ePlaylistElementChanged;

        event IPEvent<ILogicSoftwarePlayerInternal, ulong>.IPEventEventHandler eSnapShotDone;

        event IPEvent<ILogicSoftwarePlayerInternal, string>.IPEventEventHandler eSPHasDumped;
    };

}
