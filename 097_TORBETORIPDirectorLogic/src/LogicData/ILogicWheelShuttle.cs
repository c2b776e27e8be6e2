

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What WheelShuttle offers through this interface.
    /// </summary>
    internal interface ILogicWheelShuttle
    {
        byte Pos { get; }
        byte Turn { get; }
        bool Shift { get; set; }
    }
}
