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
        ERROR,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        eCLOSED = 4,
        eIN_RECORD = 5,
        ePREP = 6,
        eREADY = 7,
    }

    internal enum DADCTakeLogicStatus : byte
    {
        NEW = 0,
        RUNNING,
        FINISHED,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        eDELETED = 3,
        eOPERATIONAL = 4,
        eUNDEFINED = 5,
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
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        eREADABLECLIP = 4,
        eUNDEFINED = 5,
        eUNREADABLECLIP = 6,
    }
}
