

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What RequestVersion offers through this interface.
    /// </summary>
    internal interface ILogicRequestVersion
    {
    }
}
