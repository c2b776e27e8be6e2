namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    /// <summary>
    /// Base of the general error codes (GeneralErrorCodes); the catalogues are spaced 0x10000
    /// apart, and the general codes own 0x00010000 to 0x0001FFFF.
    /// </summary>
    internal static class LogicCommunication
    {
        internal const int LogicMaxErrorCode = 0x00010000;
    }

    /// <summary>
    /// Base of the XFile manager error codes (XFileManagerErrorCodes), 0x00080000 to 0x0008FFFF.
    /// </summary>
    internal static class LogicXFileManager
    {
        internal const int LogicErrorFirstCode = 0x00080000;
    }
}
