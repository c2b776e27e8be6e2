namespace TORBETOR.IPDirector.Infrastructure.InfraLog
{
    /// <summary>
    /// Codes of the system log's Application column, as the log filter lists them: the position of
    /// the name plus 1, so the values start at 1 and follow the declaration order. The names are
    /// the frameworks of FrameworkList.
    /// </summary>
    public enum InfraLogApplication
    {
        Infrastructure = 1,
        Controler,
        DataAccess,
        View,
        Logic,
        GraphicsLayer,
        Application,
        Service
    }

    /// <summary>
    /// Codes of the system log's Category column, from 1 in declaration order: one per kind of
    /// entry that IInfraLog writes (AddException, AddError, AddCritical, AddLog, AddValue).
    /// </summary>
    public enum InfraLogCategory
    {
        Exception = 1,
        Error,
        Critical,
        Log,
        Value
    }
}
