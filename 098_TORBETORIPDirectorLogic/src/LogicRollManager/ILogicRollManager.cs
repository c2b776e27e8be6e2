namespace TORBETOR.IPDirector.Logic.LogicRollManager
{
    /// <summary>
    /// Public face of the roll manager; its internal contract (ILogicRollManagerInternal) holds
    /// the members.
    /// </summary>
    internal interface ILogicRollManager
    {
    }
}
