namespace TORBETOR.IPDirector.Logic.LogicAutoCompleteServer
{
    /// <summary>
    /// Public face of the local auto-complete server; its internal contract
    /// (ILogicLocalAutoCompleteServerInternal) holds the members.
    /// </summary>
    internal interface ILogicLocalAutoCompleteServer
    {
    }
}
