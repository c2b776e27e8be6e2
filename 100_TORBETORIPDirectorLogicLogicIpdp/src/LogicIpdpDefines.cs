namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// The "no machine" and "no application" values Decode takes when the sender is not looked up.
    /// </summary>
    internal static class LogicIpdpDefines
    {
        internal const int IPDP_APP_NONE = 0, IPDP_MACHINE_NONE = 0;
    }

    /// <summary>
    /// The IPDP debug levels set from the monitoring page.
    /// </summary>
    internal enum LogLevel
    {
        DDNONE = 0, DDLIGHT, DDNORMAL, DDVERBOSE
    }
}
