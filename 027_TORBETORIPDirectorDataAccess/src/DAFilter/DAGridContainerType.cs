namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Backed by byte; ClientDB is 0 and is the default.
    /// </summary>
    enum DAGridContainerType : byte
    {
        ClientDB,
        IPLogger,
        DirectorsCut
    }
}
