namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// TakeStatus has an ERROR value. The logic and visual statuses do not.
    /// </summary>
    internal enum DADCTakeStatus : byte
    {
        NEW = 0,
        RUNNING,
        FINISHED,
        ERROR
    }

    internal enum DADCTakeLogicStatus : byte
    {
        NEW = 0,
        RUNNING,
        FINISHED,
    }

    /// <summary>
    /// Zero means that visual tracking has not started.
    /// </summary>
    internal enum DADCTakeVisualStatus : byte
    {
        NONE = 0,
        STARTED,
        STOPPED,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        New = 3,
    }
}
