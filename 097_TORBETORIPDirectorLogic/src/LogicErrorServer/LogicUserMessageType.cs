namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    /// <summary>
    /// Kind of message shown to the user; the members hold the default values 0, 1 and 2 in this
    /// order, so reordering changes any stored or compared number.
    /// </summary>
    internal enum LogicUserMessageType
    {
        Error,
        Warning,
        Info
    }
}
