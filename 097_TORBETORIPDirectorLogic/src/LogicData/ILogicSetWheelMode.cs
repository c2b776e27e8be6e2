using TORBETOR.IPDirector.Logic.LogicRemote;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What SetWheelMode offers through this interface.
    /// </summary>
    internal interface ILogicSetWheelMode
    {
    }
}
