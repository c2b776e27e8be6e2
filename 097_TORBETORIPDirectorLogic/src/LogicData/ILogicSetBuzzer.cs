

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What SetBuzzer offers through this interface.
    /// </summary>
    internal interface ILogicSetBuzzer
    {
    }
}
