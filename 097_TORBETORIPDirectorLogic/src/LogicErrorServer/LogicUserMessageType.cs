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
        Info,
        // Messages with no level, and the high-level messages of the general codes.
        None,
        HighLevel,
        // The other names of the same levels.
        ERROR = Error,
        Error_User = Error,
        LogicUserMessageType_ErrorMessage = Error,
        WARNING = Warning,
        LogicUserMessageType_WarningMessage = Warning,
        INFO = Info,
        INFO_MSG = Info,
        Information = Info,
        Info_User = Info,
        User = Info,
        LogicUserMessageType_InformationMessage = Info,
        NONE = None
    }
}
