namespace TleDataClasses
{
    /// <summary>
    /// Selects which check a status refers to in SetCheckStatus.
    /// </summary>
    public enum CheckStatusEnum
    {
        XT              = 0,
        GUI             = 1,
        DB_INTEGRITY    = 2
    }
}
