using TORBETOR.IPDirector.Logic.LogicRemote;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What SetWheelBrake offers through this interface.
    /// </summary>
    internal interface ILogicSetWheelBrake
    {
    }
}
