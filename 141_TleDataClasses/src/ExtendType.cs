namespace TleDataClasses
{
    public enum ExtendType
    {
        /// <summary>
        /// Values are fixed numbers; keep them stable if they are stored or exchanged.
        /// </summary>
        EXTEND_SLOW = 0,
        TRIM = 1,
        CHANGE_SPEED = 2,
    }
}
