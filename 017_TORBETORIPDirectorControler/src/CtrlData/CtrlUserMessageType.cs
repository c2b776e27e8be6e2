namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Error is 0 and is the default type.
    /// </summary>
    internal enum CtrlUserMessageType
    {
        Error,
        Warning,
        Info
    }
}
