namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Backed by byte; ClientDB is 0 and is the default.
    /// </summary>
    enum DAGridContainerType : byte
    {
        ClientDB,
        IPLogger,
        DirectorsCut,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        InfraCursorEngineKey = 3,
        InfraFilterKey = 4,
        InfraGridEngineKey = 5,
    }
}
