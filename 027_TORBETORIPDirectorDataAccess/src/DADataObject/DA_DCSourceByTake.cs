namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Ingest status and creation status are tracked separately for each source.
    /// </summary>
    internal enum DADCSourceByTakeIngestStatus : byte
    {
        WAITING = 0,
        RECORDING,
        RECORDED,
        ERROR
    }
    internal enum DADCSourceByTakeCreationStatus : byte
    {
        TO_CREATE = 0,
        CREATED,
        ERROR,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        eSTANDALONE = 3,
        eSUCCESSOR = 4,
        eUNDEFINED = 5,
    }
}
