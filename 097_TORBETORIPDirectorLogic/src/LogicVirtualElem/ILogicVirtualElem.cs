namespace TORBETOR.IPDirector.Logic.LogicVirtualElem
{
    /// <summary>
    /// Public face of the virtual element service (LogicStatic.VirtualElemStatic); its members are
    /// in ILogicVirtualElemInternal.
    /// </summary>
    internal interface ILogicVirtualElem
    {
    }
}
