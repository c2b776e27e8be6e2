namespace ErrorManager
{
    /// <summary>Log type under which the error manager writes its own exceptions and messages.</summary>
    internal enum CLOGTYPE
    {
        LOGERRORMANAGER = (int)Log.CLog.APPLICATIONS.ERRORMANAGER,
    }
}
