namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Error is 0 and is the default type.
    /// </summary>
    internal enum CtrlUserMessageType
    {
        Error,
        Warning,
        Info,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        INFO = Info,
        ERROR = Error,
        WARNING = Warning,
    }
}
