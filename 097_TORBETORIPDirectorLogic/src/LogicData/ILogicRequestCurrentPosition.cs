

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What RequestCurrentPosition offers through this interface.
    /// </summary>
    internal interface ILogicRequestCurrentPosition
    {
    }
}
