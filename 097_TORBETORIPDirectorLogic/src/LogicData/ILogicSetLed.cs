using TORBETOR.IPDirector.Logic.LogicRemote;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What SetLed offers through this interface.
    /// </summary>
    internal interface ILogicSetLed
    {
    }
}
