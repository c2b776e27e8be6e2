

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What RequestPresence offers through this interface.
    /// </summary>
    internal interface ILogicRequestPresence
    {
    }
}
