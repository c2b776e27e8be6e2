/*
 * Lets a component announce, through a single event, that its initialization has finished.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    interface ILogicAsynchInit
    {
        event IPEvent<ILogicAsynchInit, object>.IPEventEventHandler eInitializationCompleted;
    }
}
