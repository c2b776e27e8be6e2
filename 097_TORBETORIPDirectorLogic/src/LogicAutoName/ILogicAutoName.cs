namespace TORBETOR.IPDirector.Logic.LogicAutoName
{
    /// <summary>
    /// Public face of the auto-name service (LogicStatic.AutoName); LogicStaticInternal narrows it
    /// to the internal interface.
    /// </summary>
    internal interface ILogicAutoName
    {
    }
}
