/*
 * Read-only contract that exposes one ILogicOnAirElem through its _OnAirElem getter.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicRoll
{
    interface ILogicCapacityChanged
    {
        ILogicOnAirElem _OnAirElem { get; }
    }
}
