

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What Resynchronize offers through this interface.
    /// </summary>
    internal interface ILogicResynchronize
    {
    }
}
