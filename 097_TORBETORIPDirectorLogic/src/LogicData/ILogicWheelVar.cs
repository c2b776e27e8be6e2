

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What WheelVar offers through this interface.
    /// </summary>
    internal interface ILogicWheelVar
    {
        byte Pos { get; }
        byte Turn { get; }
        bool Shift { get; set; }
    }
}
