

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What WheelJog offers through this interface.
    /// </summary>
    internal interface ILogicWheelJog
    {
        byte Pos { get; }
        byte Turn { get; }
        bool Shift { get; set; }
    }
}
